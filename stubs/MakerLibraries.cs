// Stand-in for the maker's own libraries and for ADODB, none of them on this machine: SyraTo names their
// namespaces and calls nothing of them.
namespace ADODB { }
namespace BQUserManager { }
namespace BQUserManagment90 { }
namespace BQTimeControl90 { }
