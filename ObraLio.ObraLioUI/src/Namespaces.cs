// Namespaces of the maker's libraries that using lines here name but whose members the site
// does not call.
namespace Minedor.DataAccess { }
namespace Minedor.ClassLibrary { }
namespace ObraLio.DataAccess { }
