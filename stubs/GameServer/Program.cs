// Stand-in of the game's web server (gameserver.example, games.example, game-data.example, game-server.example and
// google.com, reached through the proxy setting): GET http://HOST/PATH answers the file www/HOST/PATH, a .php the
// little that the game reads back. Listens on 127.0.0.1:8080 unless --urls says otherwise; an existing folder among
// the arguments is used as the data folder instead of www/.
var data = args.FirstOrDefault(Directory.Exists) ?? Path.Combine(AppContext.BaseDirectory, "www");
var builder = WebApplication.CreateBuilder(args.Where(a => a != data).ToArray());
if (builder.Configuration["urls"] == null)
    builder.WebHost.UseUrls("http://127.0.0.1:8080");
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
var app = builder.Build();

app.Run(async context =>
{
    var request = context.Request;
    var host = request.Host.Host;
    var path = request.Path.Value ?? "/";
    Console.WriteLine($"{request.Method} {host}{path}{request.QueryString}");
    var file = Path.Combine(data, host, path == "/" ? "index.html" : path.TrimStart('/'));
    var folder = Path.GetDirectoryName(file);
    string nick = request.Query["nick"];

    if (Path.GetExtension(file) == ".php")
    {
        switch (Path.GetFileName(file))
        {
            case "TestInternetConnection.php":
                await context.Response.WriteAsync(context.Connection.RemoteIpAddress?.ToString() ?? "");
                break;
            case "reportujBaze.php":
                var reports = Path.Combine(folder, "reporty.txt");
                if (File.Exists(reports) && File.ReadAllLines(reports).Contains(nick))
                {
                    await context.Response.WriteAsync("nie mozna");
                }
                else
                {
                    File.AppendAllText(reports, nick + "\n");
                    await context.Response.WriteAsync("dodano");
                }
                break;
            case "zresetujGraczaWGiftach.php":
                var gifts = Path.Combine(folder, "gifty.txt");
                if (File.Exists(gifts))
                    File.WriteAllLines(gifts, File.ReadAllLines(gifts).Where(line => line.Split(',')[0] != nick));
                break;
        }
        return;
    }

    if (File.Exists(file))
        await context.Response.WriteAsync(File.ReadAllText(file));
    else
        context.Response.StatusCode = 404;
});

app.Run();
