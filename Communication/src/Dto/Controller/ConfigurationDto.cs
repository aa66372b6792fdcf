namespace Communication.Dto.Controller;

/// <summary>
/// One configuration of an entity.
/// </summary>
public record ConfigurationDto(string name, bool isSelected);
