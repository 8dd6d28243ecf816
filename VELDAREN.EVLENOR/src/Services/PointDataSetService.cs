/*
 * Serves PointDataSet rows in three ways. It maps a point's data points to dictionary entries,
 * finds the data point registered for a point under a given Topic, and sends a COD verify command
 * to a device over MQTT. The lookup methods read _repository, which only the
 * ActivatorUtilitiesConstructor overload assigns. VerifyDataPoint reports its outcome through
 * Success, Message and Code, and turns any exception raised inside its switch into Code -99.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using VELDAREN.Core.BaseProvider;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.EVLENOR.IRepositories;
using VELDAREN.EVLENOR.IServices;
using VELDAREN.EVLENOR.ViewModel;
using VELDAREN.Entity.DomainModels;
using VELDAREN.Entity.DomainModels.BaseModel;
using VELDAREN.OBDELIA.NORSARIO.XPH;
using VELDAREN.OBDELIA.MqttClients.Interfaces;


namespace VELDAREN.EVLENOR.Services
{
    public class PointDataSetService : ServiceBase<PointDataSet, IPointDataSetRepository>, IPointDataSetService
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly IPointDataSetRepository _repository;

        public List<DictionaryModel> GetDataPoints(int pointUID)
        {
            List<DictionaryModel> dictionaries = new List<DictionaryModel>();
            List<PointDataSet> list = _repository.Find(d => d.PointUID == pointUID);

            foreach (PointDataSet point in list)
            {
                // Each matching row becomes one entry, keyed by DataPointUID, with DataPointName
                // as its text.
                dictionaries.Add(new DictionaryModel(point.DataPointUID,point.DataPointName));
            }

            return dictionaries;
        }

        public int GetPointStatusIdByPoint(int pointUID)
        {
            // Takes the first row of the point whose Topic is "SBZT" and returns its DataPointUID.
            // The event lookup below does the same with "SJZC".
            var result = _repository.FindFirst(s => s.PointUID == pointUID && s.Topic == "SBZT");
            return result.DataPointUID;
        }

        public int GetPointEventIdByPoint(int pointUID)
        {
            var result = _repository.FindFirst(s => s.PointUID == pointUID && s.Topic == "SJZC");
            return result.DataPointUID;
        }

        public VerifyDataPointResult VerifyDataPoint(VerifyDataPointModel model)
        {
            VerifyDataPointResult result = new VerifyDataPointResult();
            try
            {
                // Only "COD" is handled. Any other name returns Code -1 without contacting a
                // broker.
                switch (model.PointName)
                {
                    case "COD":
                        // The broker host comes from the MQTT_HOST environment variable when it is
                        // set, otherwise from a built-in default, on port 1883.
                        MqttClientHelper mqttClientHelper = MqttClientHelper.CreateInstance(Environment.GetEnvironmentVariable("MQTT_HOST") ?? "203.0.113.10", 1883, "mqtt_user", "<MQTT_PASSWORD>");
                        COD cod = new COD(model.SlaveAddress);
                        // Commands go to the device's own control topic. For example, ClientId
                        // "A7" gives "A7/Control".
                        string topic = model.ClientId + "/Control";

                        var sendBytes = cod.GetCODVerifyCommand(model.Value1);
                        // .Result blocks until the send finishes. If the send throws, the
                        // exception arrives wrapped in an AggregateException, and the catch below
                        // reports its message under Code -99.
                        var isOk = mqttClientHelper.SendMessage(topic, sendBytes, 2, false).Result;
                        if (isOk)
                        {
                            result.Success = true;
                            result.Message = $"已成功下发校正数据！";
                            result.Code = 0;
                        }
                        else
                        {
                            // A send that completes but returns false gives Code -2, which keeps
                            // it apart from the -99 used for exceptions.
                            result.Success = false;
                            result.Message = $"未知的错误！";
                            result.Code = -2;
                        }
                        break;
                    default:
                        result.Success = false;
                        result.Message = $"未知的数据点位！";
                        result.Code = -1;
                        break;
                }
            }
            catch (Exception e)
            {
                result.Message = e.Message;
                result.Code = -99;
                result.Success = false;
            }

            return result;
        }

        /// <summary>
        /// ActivatorUtilities prefers this overload. Unlike the single-argument one, it sets the
        /// fields the lookup methods depend on and does not call Init.
        /// </summary>
        [ActivatorUtilitiesConstructor]
        public PointDataSetService(
            IPointDataSetRepository dbRepository,
            IHttpContextAccessor httpContextAccessor
            )
        : base(dbRepository)
        {
            _httpContextAccessor = httpContextAccessor;
            _repository = dbRepository;
        }

        public PointDataSetService(IPointDataSetRepository repository)
        : base(repository)
        {
            Init(repository);
        }

        public static IPointDataSetService Instance
        {
            get { return AutofacContainerModule.GetService<IPointDataSetService>(); }
        }

    }
}
