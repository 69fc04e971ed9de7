/*
 * An empty sealed MonoBehaviour with no fields or behaviour of its own.
 */
using UnityEngine;

namespace ModernizationPort
{
    public sealed class PortVisual : MonoBehaviour
    {
    }
}
