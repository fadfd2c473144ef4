using GallaTor.Update;

namespace GallaTor.Domain.Update.DTOs;

/// <summary>
/// Instructions that update or install an application: what it is, where its files are served and
/// which files to add or remove.
/// </summary>
public class UpdateCheckResponse
{
    public string ApplicationName { get; set; } = "";
    public string Version { get; set; } = "";
    public string ApplicationExe { get; set; } = "";
    public string FilesEndpoint { get; set; } = "";
    public List<UpdateFileInstructionDto>? Updates { get; set; }
}

public class UpdateFileInstructionDto
{
    public string NomFichier { get; set; } = "";
    public string Extension { get; set; } = "";
    public string CheminRelatif { get; set; } = ".";
    public string FileId { get; set; } = "";
    public UpdateAction Action { get; set; }
}
