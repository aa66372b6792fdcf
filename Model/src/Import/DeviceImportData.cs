/*
 * Pairs a list of preload entity DTOs with a path string.
 */
using System.Collections.Generic;
using Communication.Dto.Controller;

namespace Model.Import;

public record DeviceImportData(List<PreloadEntityDto> Devices, string Path);
