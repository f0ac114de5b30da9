namespace Melteria.Management.NotificationConfiguration;

/// <summary>The kind of user a notification is addressed to.</summary>
public enum UserReferenceType
{
    Patient,
    ReferringPhysician,
    PerformingPhysician
}
