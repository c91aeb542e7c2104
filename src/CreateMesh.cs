/*
 * Declares a callback signature taking a GameObject mesh and a folderPatch string.
 */
using UnityEngine;

public delegate void CreateMesh(GameObject mesh, string folderPatch);
