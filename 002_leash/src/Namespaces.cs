// Namespaces that files import but that hold no type of their own yet. A namespace drops its line
// here once a type lives in it.
namespace leash.core.subsystems { }
namespace leash.core.config { }
namespace leash.core.config.model { }
namespace leash.core.common { }
namespace leash.core.behaviour { }
namespace leash.core.killswitches { }
namespace leash.game.ui { }
namespace leash.game.facebook { }
namespace leash.game.attachable { }
namespace leash.game.displayobject { }
namespace leash.game.sound { }
namespace leash.game.progress { }
namespace leash.game.resourcemanager { }
namespace leash.zindagiplugin { }
namespace ZHTTPRequest { }
namespace Assets.Pets.Scripts { }
