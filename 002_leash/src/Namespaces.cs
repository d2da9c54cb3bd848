// Namespaces that files import but that hold no type of their own yet. A namespace drops its line
// here once a type lives in it.
namespace leash.core.config { }
namespace leash.core.config.model { }
namespace leash.core.common { }
namespace leash.core.behaviour { }
namespace leash.core.killswitches { }
namespace leash.game.attachable { }
namespace leash.game.displayobject { }
namespace leash.zindagiplugin { }
namespace ZHTTPRequest { }
namespace Assets.Pets.Scripts { }
