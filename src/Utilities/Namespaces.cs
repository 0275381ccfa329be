// Namespaces that files in src import without using anything from them
// (FrmCMEnvio.cs: DrariLix.Utilities.PDFUtils, .REST, .SOAP; CtrlSubaccount.cs: DrariLix.Utilerias).
namespace DrariLix.Utilities.PDFUtils { }
namespace DrariLix.Utilities.REST { }
namespace DrariLix.Utilities.SOAP { }
namespace DrariLix.Utilerias { }
