// Stand-in for the build's scene list (Build Settings): the host registers, by build index, the
// code that builds each scene's objects.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneList
    {
        public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
    }
}
