/*
 * Defines error kinds numbered implicitly in declaration order, from CNC = 0 to XPR4 = 19.
 */
namespace Managed.Cs
{
  public enum ErrorType
  {
    CNC,
    HPR,
    HPR1,
    HPR2,
    HPR3,
    HPR4,
    Laser,
    Head,
    MAXPRO200,
    HyPrecision,
    Powermax,
    Powermax1,
    Powermax2,
    Powermax3,
    Powermax4,
    XPR,
    XPR1,
    XPR2,
    XPR3,
    XPR4
  }
}
