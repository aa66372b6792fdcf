namespace Communication.Dto.Controller;

/// <summary>
/// Milan compliance of an entity. NotMilan is the adapter's name for NonMilan.
/// </summary>
public enum MilanCompliance
{
    NonMilan,
    NotCertified,
    Certified,
    NotMilan = NonMilan
}
