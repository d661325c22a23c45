/*
 * Wraps a TInfoComponent list that the constructor creates empty, ready for appending.
 */
using System.Collections.Generic;

namespace NormeRen
{
    public class TInfoComponents
    {
        public List<TInfoComponent> FInfoComponentList;

        public TInfoComponents()
        {
            FInfoComponentList = new List<TInfoComponent>();
        }
    }
}
