// The start of the libraries as a caller (a web API's start-up) uses them: build the container once,
// then take the services from it. Prints the lake named as the argument, a COD calibration frame and
// the video platform's root region.
using Newtonsoft.Json;
using VELDAREN.Core.Extensions.AutofacManager;
using VELDAREN.EVLENOR.IServices.BigData;
using VELDAREN.OBDELIA.Hikvision.Interface;
using VELDAREN.OBDELIA.NORSARIO.XPH;

AutofacContainerModule.Build();

IBigDataService bigData = AutofacContainerModule.GetService<IBigDataService>();
Console.WriteLine(JsonConvert.SerializeObject(bigData.GetLakeInfo(args[0]), Formatting.Indented));
Console.WriteLine("COD calibration frame: " + BitConverter.ToString(new COD(1).GetCODVerifyCommand(25.5f)));
Console.WriteLine("Root region: " + JsonConvert.SerializeObject(Function.GetRootArea()?.ReturnData));
