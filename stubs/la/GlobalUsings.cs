// Stands in for the native AVDECC controller library: which of two same-named types the unqualified names of this assembly mean.
global using ChannelMappings = la.atdeccAutomation.ChannelMappings;
global using EntityConfiguration = la.atdeccAutomation.EntityConfiguration;
global using ChannelMapping = ControllerServiceModel.Datastore.Model.ChannelMapping;
