/*
 * Player identity kinds with fixed integer values: anonymous, or one of three sign-in services.
 */
using calvetra.pets.model;


// Player's Identity
public enum IdentityType
{
    anonymous = 0,
    facebook = 1,
    gamecenter = 2,
    googleplay = 3,
}
