/*
 * An empty MonoBehaviour class that declares no members.
 */
using UnityEngine;
using Reign;

    public class backButtonQuit : MonoBehaviour
    {
    
    }
