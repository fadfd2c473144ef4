// Stand-in for the update server, which can't be had here: serves the applications, install
// instructions and files of a data folder laid out as <application>/<version>/<files...>.
// Start: dotnet run --project stubs/UpdateServer -- --urls http://127.0.0.1:5080 --data <folder>
var builder = WebApplication.CreateBuilder(args);
builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();
var data = Path.GetFullPath(app.Configuration["data"] ?? throw new ArgumentException("--data <folder> is required"));

app.MapGet("/applications", () => new DirectoryInfo(data).GetDirectories().Select(d => d.Name).OrderBy(n => n));

app.MapGet("/applications/{application}", (string application, bool? prerelease, HttpRequest request) =>
{
    var folder = new DirectoryInfo(Path.Combine(data, application));
    if (folder.Parent?.FullName != new DirectoryInfo(data).FullName || !folder.Exists) return Results.NotFound();

    // A version holding '-' is a prerelease; versions compare as versions, a release after its prereleases.
    var version = folder.GetDirectories()
        .Where(v => prerelease == true || !v.Name.Contains('-'))
        .Where(v => Version.TryParse(v.Name.Split('-')[0], out _))
        .OrderByDescending(v => Version.Parse(v.Name.Split('-')[0]))
        .ThenBy(v => v.Name.Contains('-'))
        .FirstOrDefault();
    if (version is null) return Results.NotFound();

    var updates = version.GetFiles("*", SearchOption.AllDirectories).Select(file => new
    {
        NomFichier = Path.GetFileNameWithoutExtension(file.Name),
        file.Extension,
        CheminRelatif = Path.GetRelativePath(version.FullName, file.DirectoryName!).Replace('\\', '/'),
        FileId = Path.GetRelativePath(data, file.FullName).Replace('\\', '/'),
        Action = 0, // UpdateAction.Add
    });
    return Results.Ok(new
    {
        ApplicationName = application,
        Version = version.Name,
        FilesEndpoint = $"{request.Scheme}://{request.Host}/files",
        Updates = updates.ToList(),
    });
});

app.MapGet("/files/{**fileId}", (string fileId) =>
{
    var path = Path.GetFullPath(Path.Combine(data, fileId));
    return path.StartsWith(data + Path.DirectorySeparatorChar) && File.Exists(path)
        ? Results.File(path, "application/octet-stream")
        : Results.NotFound();
});

app.Run();
