namespace ControllerService.Datastore.Model;

/// <summary>
/// Milan conformance of an entity. Milan 1.0 counts as not certified and Milan 1.2 as
/// certified.
/// </summary>
public enum MilanConformance
{
    /// <summary>Not a Milan entity.</summary>
    None = 0,
    /// <summary>Not a Milan entity.</summary>
    NonMilan = None,
    /// <summary>Not a Milan entity.</summary>
    NotMilan = None,
    /// <summary>Milan 1.0 (or lower) certification version.</summary>
    Milan_1_0 = 1,
    /// <summary>Milan entity without a current certification.</summary>
    NotCertified = Milan_1_0,
    /// <summary>Milan 1.2 or higher certification version.</summary>
    Milan_1_2 = 2,
    /// <summary>Certified Milan entity.</summary>
    Certified = Milan_1_2,
}
