// Stand-in for an outside asset's bike controller, not to be had here.
public class RMCRealisticMotorcycleController : UnityEngine.MonoBehaviour { }
