namespace GallaTor.UI.Core;

public class WinformMessageBox : IMessageBox
{
    public void ShowError(string title, string message)
    {
        // MessageBox.Show takes the text first and the caption second.
        MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
