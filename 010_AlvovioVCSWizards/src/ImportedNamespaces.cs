// Namespaces the step imports without using a type from them.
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
