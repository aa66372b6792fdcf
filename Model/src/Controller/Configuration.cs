/*
 * Holds one configuration's name and selection state. FromDto takes the index from its caller
 * rather than reading it from the DTO.
 */
using Communication.Dto.Controller;

namespace Model.Controller;

public class Configuration : IConfiguration
{
    public Configuration(string name, bool isSelected, uint index)
    {
        Name = name;
        IsSelected = isSelected;
        Index = index;
    }

    public uint Index { get; }

    public string Name { get; }

    public bool IsSelected { get; }

    public static Configuration FromDto(ConfigurationDto dto, uint index) =>
        new Configuration(dto.name, dto.isSelected, index);
}
