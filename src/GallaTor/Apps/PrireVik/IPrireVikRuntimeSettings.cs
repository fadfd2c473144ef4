using GallaTor.Domain.Update.DTOs;
using System.IO.Abstractions;

namespace GallaTor.Apps.PrireVik
{
    public interface IPrireVikRuntimeSettings
    {
        UpdateCheckResponse Instructions { get; set; }
        IFileInfo UpdateFile { get; set; }
        IDirectoryInfo BaseDirectory { get; set; }
    }
}
