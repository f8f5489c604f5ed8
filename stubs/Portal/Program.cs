// Stand-in for the CMS portal that hosts the cards module: it starts the module, and does nothing else.
using QuaraNo.Cms.Portal.Cards.Common;
using QuaraNo.Cms.Portal.Cards.Controllers;
using QuaraNo.Cms.Session;
using QuaraNo.Orm.Entities;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllers().AddApplicationPart(typeof(CmsCardController).Assembly);
builder.Services.AddHttpContextAccessor();
builder.Services.AddScoped<CmsRequestContext>();
builder.Services.AddSingleton<CardSettings>();
builder.Services.AddSingleton(services => new EntityDatabase(services.GetRequiredService<IConfiguration>().GetConnectionString("cms")!));
builder.Services.AddScoped<CardHelper>();

var app = builder.Build();
app.Services.GetRequiredService<EntityDatabase>().Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Entities", "cards.sql")));
app.MapControllerRoute("default", "{controller}/{action}");
app.Run();
