/*
 * Declares an empty public class with no fields, methods or behavior.
 */
using UnityEngine;

namespace Telretor.Platform
{
    public class Internal
    {
    }
}
