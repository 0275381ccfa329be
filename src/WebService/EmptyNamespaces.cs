// Namespaces imported by src/Boundaries/EnviosBoundary/FrmCMEnvios.cs with nothing used from
// them; they only have to exist.
namespace DrariLix.WebService.Badges { }
namespace DrariLix.WebService.Smart.Queries { }
namespace DrariLix.WebService.Smart.Requests { }
