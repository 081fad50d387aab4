using System.Collections;
using System.Collections.Generic;

namespace SOLRELIO.GalreVik.Extensions.ExtViews
{
    // Utiliser les méthodes publiques dans la méthode GetMenuStates()
    // du ContentPanel comme suit:
    //     menuStates.Set(MenuName.Som, MenuStateEnum.Enabled);
    //     menuStates.Set(MenuName.SomNew, MenuStateEnum.Disabled);

    public class MenuStateCollection : IEnumerable<MenuState>
    {
        /// <summary>
        /// Keyed by menu name, so each name has one state and the last write wins.
        /// </summary>
        private IDictionary<string, MenuState> _menuStates = new Dictionary<string, MenuState>();

        public void Set(string name, MenuStateEnum state)
        {
            _menuStates[name] = new MenuState(name, state);
        }

        public void SetEnable(string name, bool state)
        {
            // SetEnable never produces Hidden; use Set for that.
            _menuStates[name] = new MenuState(name, state ? MenuStateEnum.Enabled : MenuStateEnum.Disabled);
        }

        //--- Membres de l'interface IEnumerable<MenuState> ---
        public IEnumerator<MenuState> GetEnumerator()
        {
            // Enumeration order follows the dictionary and is not guaranteed.
            return _menuStates.Values.GetEnumerator();
        }

        //--- Membres de l'interface IEnumerable ---
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _menuStates.Values.GetEnumerator();
        }
    }
}
