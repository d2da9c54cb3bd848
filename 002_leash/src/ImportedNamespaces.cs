// Namespaces of outside libraries (the Parse SDK, the ZIGD2DTK toolkit) that files import without
// using any of their types.
namespace Parse { }
namespace ZIGD2DTK { }
