// Namespaces the pages import without using a type from them.
namespace Alvovio.VCS.Wrappers.SysCommonDlgsWrapper { }
namespace Alvovio.VCS.Wizards.UTILClass { }
namespace Alvovio.VCS.SystemProvider { }
namespace Alvovio.VCS.Wizards.SQLWizard { }
