/*
 * Enumerates kinds of panel control, numbered from 1 so zero names none.
 */
namespace App.Views;

public enum ControlKind
{
    SingleState = 1,
    NumericDisplay = 2,
    Annunciator = 3,
    Switch = 4,
    MomintaryPushButton = 5,
    PushButton = 6,
    Slider = 7,
    Dial = 8,
}
