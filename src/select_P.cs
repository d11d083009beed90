/*
 * A serializable MonoBehaviour whose only method, Main, has an empty body.
 */
using System;
using UnityEngine;

[Serializable]
public class select_P : MonoBehaviour
{
    public void Main()
    {
    }
}
