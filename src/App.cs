/*
 * Base for phone apps that fill UI for a given protagonist when opened.
 */
using UnityEngine;

public abstract class App : MonoBehaviour
{
    public abstract void Open(Protagonist protagonist);

}
