namespace Melteria.Management.NotificationConfiguration;

/// <summary>The channel a notification is delivered through.</summary>
public enum NotificationHandlerType
{
    Email,
    Sms,
    WhatsApp
}
