/*
 * Declares an empty serializable class whose instances carry no data, only their type.
 */
using System;

namespace quarania
{
    namespace solviza
    {
        namespace common
        {
            //空信号类
            [Serializable]
            public class NullObjt
            {
                public NullObjt() { }
            }
        }
    }
}
