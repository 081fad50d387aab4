/*
 * Pairs a menu key from MenuName with one of three states. SetEnable yields only Enabled or
 * Disabled; Hidden needs Set.
 */
namespace SOLRELIO.GalreVik.Extensions.ExtViews
{
    public enum MenuStateEnum
    {
        Enabled,
        Disabled,
        Hidden
    }

    public struct MenuState
    {
        public readonly string Name;
        public readonly MenuStateEnum State;

        public MenuState(string name, MenuStateEnum state)
        {
            Name = name;
            State = state;
        }
    }
}
