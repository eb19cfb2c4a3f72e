/*
 * Forces an 800 by 480 fullscreen resolution once, when the scene starts.
 */
using UnityEngine;
 
 public class Fullscreen: MonoBehaviour{
  void Start () {
      Screen.SetResolution(800, 480, true);
   }
  void Update(){
  
  }
        }
