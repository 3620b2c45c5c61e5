// Stand-in for an outside runtime library that no registry here serves. It only declares, empty,
// the four namespaces that the using lines of src/Parser.cs name, so that those lines resolve;
// Parser.cs uses no member of them.
namespace Nemerle { }
namespace Nemerle.Peg { }
namespace Nemerle.Collections { }
namespace Nemerle.Utility { }
