// Stand-in for the qrcode.asmx web service: dotnet QrcodeServer.dll DATA.json --urls http://127.0.0.1:PORT
using System.ServiceModel;
using QrcodeServer;
using SoapCore;

var builder = WebApplication.CreateBuilder(args.Where(a => !a.EndsWith(".json")).ToArray());
builder.Logging.ClearProviders();
builder.Services.AddSoapCore();
builder.Services.AddSingleton(Store.Load(args.FirstOrDefault(a => a.EndsWith(".json")) ?? "sample-data.json"));
builder.Services.AddSingleton<QrcodeService>();
var app = builder.Build();
((IApplicationBuilder)app).UseSoapEndpoint<QrcodeService>("/qrcode.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine("qrcode.asmx listening on " + string.Join(", ", app.Urls)));
app.Run();
