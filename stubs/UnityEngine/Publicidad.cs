// Stand-in for Publicidad, the ad plug-in that the menu and interstitial scripts call. It shows no
// ad: it only logs each call.
using UnityEngine;

public static class Publicidad
{
    public static void IniciarIntersticialAdmob() => Debug.Log("Publicidad.IniciarIntersticialAdmob");
    public static void MostrarIntersticialAdmob() => Debug.Log("Publicidad.MostrarIntersticialAdmob");
}
