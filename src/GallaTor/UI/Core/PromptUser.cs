using Microsoft.Extensions.Logging;

namespace GallaTor.UI.Core;

/// <summary>
/// Shows messages to the user through the message box given to <see cref="Initialize"/>.
/// </summary>
public static class PromptUser
{
    private static IMessageBox? _messageBox;

    public static void Initialize(IMessageBox messageBox)
    {
        _messageBox = messageBox;
    }

    public static void MessageCritical(string title, string message)
    {
        _messageBox?.ShowError(title, message);
    }

    public static void MessageCritical(ILogger logger, string title, string message)
    {
        logger.LogCritical("{Title} : {Message}", title, message);
        MessageCritical(title, message);
    }

    public static void MessageException(Exception ex)
    {
        MessageCritical(ex.GetType().Name, ex.Message);
    }
}
