/*
 * Creates an entities controller for the given program id, each paired with a new
 * VirtualControllerInterfaceDelegate.
 */
using ControllerService;
using ControllerServiceModel;

namespace DrasaZa;

public class LaAvdeccEntitiesControllerFactory : IAvdeccEntitiesControllerFactory
{
    public IAvdeccEntitiesController CreateAvdeccEntitiesController(ushort progId)
    {
        return new LaAvdeccEntitiesController(progId, new VirtualControllerInterfaceDelegate());
    }
}
