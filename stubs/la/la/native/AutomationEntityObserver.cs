// Stands in for the native AVDECC controller library: how the automation controller follows entities.
namespace la.native {

/// <summary>
/// Tells an automation controller when entities of its controller come online and go offline.
/// </summary>
internal class AutomationEntityObserver : la.avdecc.controller.Controller.Observer {
  private readonly AutomationController _automation;

  public AutomationEntityObserver(AutomationController automation) {
    _automation = automation;
  }

  public override void onEntityOnline(la.avdecc.controller.Controller controller, la.avdecc.controller.ControlledEntity entity) {
    _automation.OnEntityOnline(entity.getEntity().getEntityID().getValue());
  }

  public override void onEntityOffline(la.avdecc.controller.Controller controller, la.avdecc.controller.ControlledEntity entity) {
    _automation.OnEntityOffline(entity.getEntity().getEntityID().getValue());
  }
}

}
