/*
 * An empty behaviour component with no fields, methods or effect.
 */
using UnityEngine;

public class sheildPower : MonoBehaviour {
}
