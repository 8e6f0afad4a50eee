// Namespaces the step and its pages import without using a type from them.
namespace Alvovio.CCF.Log { }
namespace Alvovio.CCF.CmdHelper { }
namespace Alvovio.CCF.Batch { }
namespace Alvovio.Win32.PortObj { }
namespace CommonApp.Modules.DataLoader { }
namespace VCSHelper { }
namespace VCSOneUtils { }
namespace Alvovio.Wrappers.VCSOne { }
namespace Alvovio.VCS.Wizards.Utilities { }
namespace Microsoft.VCS { }
namespace Alvovio.Text.Localization { }
namespace Alvovio.VCS.Wrappers.SysCommonDlgsWrapper { }
namespace Alvovio.VCS.Wizards.UTILClass { }
namespace Alvovio.VCS.SystemProvider { }
namespace Alvovio.VCS.Wizards.SQLWizard { }
