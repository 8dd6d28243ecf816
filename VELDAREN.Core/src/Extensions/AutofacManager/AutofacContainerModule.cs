/*
 * Holds one Autofac container for the process. Build scans the application directory and registers
 * types by marker interface; GetService resolves from that container, so Build must run before any
 * GetService call.
 */
using System.Reflection;
using Autofac;
using Microsoft.AspNetCore.Http;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.EFDbContext;

namespace VELDAREN.Core.Extensions.AutofacManager
{
    /// <summary>
    /// 应用的Autofac容器：启动时调用一次Build，之后由GetService取得仓储与服务
    /// </summary>
    public static class AutofacContainerModule
    {
        private static readonly object _lock = new object();
        private static IContainer _container;

        /// <summary>
        /// 创建容器（只创建一次）：注册程序目录下VELDAREN.*程序集中的仓储与服务、VELDARENContext和IHttpContextAccessor
        /// </summary>
        public static void Build()
        {
            lock (_lock)
            {
                // The lock with this null check lets repeated or concurrent Build calls create the
                // container only once.
                if (_container == null)
                {
                    Assembly[] assemblies = Directory.GetFiles(AppContext.BaseDirectory, "VELDAREN.*.dll")
                        .Select(file => Assembly.Load(AssemblyName.GetAssemblyName(file)))
                        .ToArray();
                    ContainerBuilder builder = new ContainerBuilder();
                    builder.RegisterType<HttpContextAccessor>().As<IHttpContextAccessor>().SingleInstance();
                    // ExternallyOwned means the container never disposes the contexts it hands
                    // out; callers own their lifetime.
                    builder.RegisterType<VELDARENContext>().AsSelf().ExternallyOwned();
                    // Repository interfaces extend IDependency, and classes implementing any
                    // IService<> interface qualify too; each type found is registered under all
                    // its interfaces.
                    builder.RegisterAssemblyTypes(assemblies)
                        .Where(t => typeof(IDependency).IsAssignableFrom(t)
                            || t.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IService<>)))
                        .AsImplementedInterfaces();
                    _container = builder.Build();
                }
            }
        }

        public static TService GetService<TService>() where TService : class
        {
            return _container.Resolve<TService>();
        }
    }
}
