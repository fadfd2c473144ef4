using Microsoft.Extensions.Logging;

namespace GallaTor.Apps.PrireVik;

/// <summary>
/// Runtime state filled during startup: paths from ConfigurePrireVik, then Instructions from the
/// initializer.
/// </summary>
public interface IPrireVikRuntimeSettings
{
    System.IO.Abstractions.IDirectoryInfo? BaseDirectory { get; set; }
	System.IO.Abstractions.IFileInfo? UpdateFile { get; set; }
	/// <summary>
	/// Stays null whenever validation fails; in install mode it is set once an application is chosen.
	/// </summary>
	GallaTor.Domain.Update.DTOs.UpdateCheckResponse? Instructions { get; set; }
}

public class PrireVikRuntimeSettings : IPrireVikRuntimeSettings
{
	public System.IO.Abstractions.IDirectoryInfo? BaseDirectory { get; set; }
	public System.IO.Abstractions.IFileInfo? UpdateFile { get; set; }
	public GallaTor.Domain.Update.DTOs.UpdateCheckResponse? Instructions { get; set; }
}
