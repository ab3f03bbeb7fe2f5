/*
 * Keeps a list of waypoints, hands out an endless enumerator that walks them forward and back, and
 * draws the path as editor gizmo lines between consecutive non-null points.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
 
public class PathDefinition : MonoBehaviour {
 
 public Transform[] Points;
 
 public IEnumerator<Transform> GetPathEnumerator() {
     if (Points == null || Points.Length < 1) {
         yield break;
     }
 
     var direction = 1;
     var index = 0;
 
     while(true) {
         yield return Points[index];
 
         if (Points.Length == 1) {
             continue;
         }
         // Direction flips at either end, so three points yield indices 0, 1, 2, 1, 0, 1 and so
         // on. A single point is yielded forever, and a null or empty Points yields nothing.
         if(index <= 0) { 
             direction = 1;
         } else if(index >= Points.Length - 1) {
             direction = -1;
         }
         index = index + direction;
     }
 }
 
 public void OnDrawGizmos() {
     if (Points == null || Points.Length < 2) {
         return;
     }
 
     var points = Points.Where(t => t != null).ToList();
     if (points.Count < 2) {
         return;
     }
     for (int i = 1; i < points.Count; i++) {
         Gizmos.DrawLine(points[i-1].position, points[i].position);
     }
 }
 
}
