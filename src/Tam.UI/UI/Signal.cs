/*
 * Four states with implicit values 0 to 3; Inactive is the default.
 */
namespace Melbenex.UI
{
    enum Signal
    {
        Inactive,
        Active,
        Warning,
        Caution,
    }
}
