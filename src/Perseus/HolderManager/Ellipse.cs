/*
 * Vector shape with no state of its own; translating it returns the same instance.
 */
using System;

namespace Rendario.Applications.Perseus.HolderManager
{
    [Serializable]
    public class Ellipse : VectorObject
    {
        public Ellipse()
        {
        }
    }
}
