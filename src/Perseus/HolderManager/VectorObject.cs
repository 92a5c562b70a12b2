/*
 * Base vector shape whose default translation returns the same instance; PolyLine overrides it.
 */
using Rendario.Applications.SAL;
using System;

namespace Rendario.Applications.Perseus.HolderManager
{
    [Serializable]
    public class VectorObject
    {
        public virtual VectorObject GetTranslatedObject(Position offset)
        {
            return this;
        }
    }
}
