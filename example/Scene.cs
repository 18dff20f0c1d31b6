// The boot scene, built in code: what Unity would load from the scene file before calling the scripts in it.
using com.bribevex.Context.Game;
using com.bribevex.Context.Game3D.constants;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Example
{
    public static class Scene
    {
        // Creates the scene's objects; GameRoot comes last, as its Awake starts the game and looks for the rest.
        public static GameObject Build()
        {
            GameObject camera = new GameObject("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.transform.position = new Vector3(0f, 15.7f, -8.8f);
            camera.transform.rotation = Quaternion.Euler(60f, 0f, 0f);

            new GameObject("EventSystem").AddComponent<EventSystem>();

            // The UI context loads its canvases (the UICanvas prefab) under this object.
            new GameObject("UIRoot").tag = "UIRoot";

            Build3D();

            GameObject gameRoot = new GameObject("GameRoot");
            gameRoot.AddComponent<GameRoot>();
            return gameRoot;
        }

        // The 3D table scene: Game3DControl and ArrowControl with the objects their fields point to.
        private static void Build3D()
        {
            GameObject game3D = new GameObject("Game3D");
            GameObject ballContainer = Child(game3D, "BallContainer");
            Game3DControl control = game3D.AddComponent<Game3DControl>();
            control.tableObject = Child(game3D, "Table");
            control.ballContainer = ballContainer;
            control.tableContainer = Child(game3D, "TableContainer");
            control.shadowContainer = Child(game3D, "ShadowContainer");
            control.paticalContainer = Child(game3D, "ParticleContainer");
            control.destParticalObject = Particle(game3D, "DestParticle");
            control.destParticalObject.transform.position = new Vector3(0f, 0.2f, Game3DConfig.destPosZ);
            control.bombParticalObject = Particle(game3D, "BombParticle");
            control.particalRed = Particle(game3D, "RedParticle");
            control.particalStar = Particle(game3D, "StarParticle");
            control.BGobiect = Child(game3D, "Background");
            control.BGobiect.AddComponent<MeshRenderer>();
            control.CanHideGameObject = Child(game3D, "CanHide");

            // The aim pivot sits at the waiting ball (Game3DModelLocator.getWaitBallPos).
            GameObject arrow = new GameObject("Arrow");
            arrow.transform.position = new Vector3(0f, -0.666f, -4.9f);
            ArrowControl arrowControl = arrow.AddComponent<ArrowControl>();
            arrowControl.arrowObject = Child(arrow, "ArrowBalls");
            arrowControl.ballContainer = ballContainer;
            arrowControl.handObj = Child(arrow, "Hand");
            arrowControl.fingerObj = Child(arrowControl.handObj, "Finger");
        }

        private static GameObject Child(GameObject parent, string name)
        {
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent.transform, false);
            return child;
        }

        private static GameObject Particle(GameObject parent, string name)
        {
            GameObject particle = Child(parent, name);
            particle.AddComponent<ParticleSystem>();
            particle.SetActive(false);
            return particle;
        }
    }
}
