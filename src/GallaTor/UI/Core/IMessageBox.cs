namespace GallaTor.UI.Core;

/// <summary>
/// The tests swap this for a recorder that keeps only the titles.
/// </summary>
public interface IMessageBox
{
    void ShowError(string title, string message);
}
