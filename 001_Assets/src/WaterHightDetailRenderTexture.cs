/*
 * Mirrors the main camera below the water into a second camera that renders into a small texture,
 * which is bound to the water material and, when present, a seashore material. Awake picks a
 * single-mesh or water-plus-seashore setup; both load shaders, then share one static reflection
 * camera. Reflection-level events swap shaders, toggle that camera and choose its culling mask.
 * FixedUpdate moves the camera to the mirrored pose, and Update hands its texture to the
 * materials.
 */
using UnityEngine;

public class WaterHightDetailRenderTexture : UnityBehaviour
{
    public bool followMainCamera = true;

    /// <summary>
    /// Height of the reflection camera. With a dynamic water level, it keeps its previous value
    /// when no hit named water is found.
    /// </summary>
    private float render2TextureCamraYpos;
    private Vector3 rotation;
    private Transform lTrans;
    private Shader ReflectionShader = new Shader();
    private Shader SeashoreReflectionShader = new Shader();
    private Shader SeashoreSimpleShader = new Shader();
    private Shader SimpleShader = new Shader();
    private Material waterMaterial;
    private Material seashoreMaterial;
    private Transform waterCameraTrans;
    private Transform mainCameraTrans;
    /// <summary>
    /// X and Z shift the reflection camera sideways, and Y is added to its mirrored height.
    /// </summary>
    public Vector3 testOffsetVector = new Vector3(0, 18, 0);
    private RenderTexture rt;
    private Color lColor;
    private Camera waterCamera;
    private static GameObject waterCameraObject;
    /// <summary>
    /// Copied to the reflection camera on every FixedUpdate, since the level handler only changes
    /// this field.
    /// </summary>
    public int cullingMask;
    public bool dynamicWaterLevel;

    public WaterHightDetailRenderTexture()
    {
    }

    private void Awake()
    {
        // An object without a renderer of its own is taken as the parent of the water_mesh and
        // water_seashore_mesh children.
        if (gameObject.renderer == null)
        {
            InitWithSeaShore();
        }
        else
        {
            Init();
        }
    }

    private void FixedUpdate()
    {
        if (GameContent.Instance != null)
        {
            if (followMainCamera)
            {
                if (mainCameraTrans)
                {
                    if (dynamicWaterLevel && WaterReflectionHelper.CurrentLevel != 0)
                    {
                        // Casts down from the main camera against layer 4 only, up to the map's
                        // maximum height.
                        RaycastHit[] hits = Physics.RaycastAll(mainCameraTrans.position, -Vector3.up, GameContent.Instance.MapLimitMax.y, 1 << 4);
                        foreach (RaycastHit hit in hits)
                        {
                            if (hit.collider.name == "water")
                            {
                                // Reflects the camera height across the hit water surface: a
                                // camera at 30 over water at 10 gives 10 - 20 = -10, and adding 18
                                // gives 8.
                                render2TextureCamraYpos = (hit.point.y - (mainCameraTrans.position.y - hit.point.y)) + testOffsetVector.y;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Mirrors across a water plane at y = 0: a camera at 30 gives -30 + 18 =
                        // -12.
                        render2TextureCamraYpos = -mainCameraTrans.position.y + testOffsetVector.y;
                    }

                    rotation = mainCameraTrans.rotation.eulerAngles;
                    // Negating pitch and roll while keeping yaw mirrors the view over the
                    // horizontal plane, so looking 20 degrees down becomes looking 20 degrees up.
                    rotation.x = -rotation.x;
                    rotation.z = -rotation.z;
                    waterCameraTrans.position = new Vector3(mainCameraTrans.position.x + testOffsetVector.x, render2TextureCamraYpos, mainCameraTrans.position.z + testOffsetVector.z);
                    waterCameraTrans.rotation = Quaternion.Euler(rotation);

                    waterCamera.cullingMask = cullingMask;
                }

            }

        }
    }

    private void Init()
    {
        waterMaterial = gameObject.renderer.material;
        ReflectionShader = (Shader)Resources.Load("Shaders/WaterShaderRT");
        SimpleShader = (Shader)Resources.Load("Shaders/WaterShaderSimple");

        InitReflectionCamera();
    }

    private void InitReflectionCamera()
    {
        // The camera object is static, so only the first instance builds the camera and texture;
        // later instances reuse them. Every instance subscribes to level changes.
        if (waterCameraObject == null)
        {

            waterCameraObject = new GameObject("RenderToTextureWaterCamera");
            waterCameraTrans = waterCameraObject.transform;
            mainCameraTrans = Camera.mainCamera.transform;


            waterCamera = waterCameraObject.AddComponent<Camera>();

            // The texture is a quarter of the screen, divided again by the device multiplier:
            // 1024x768 with multiplier 1 gives 256x192, with a 24-bit depth buffer.
            rt = new RenderTexture((int)(Screen.width / (4f * DeviceMultipliers.SizeMultiplier)), (int)(Screen.height / (4f * DeviceMultipliers.SizeMultiplier)), 24);
            rt.filterMode = FilterMode.Point;
            rt.hideFlags = HideFlags.DontSave;


            waterCamera.targetTexture = rt;
            // Matching the main camera's clipping and field of view keeps the reflection aligned
            // with the visible scene.
            waterCamera.far = Camera.mainCamera.far;
            waterCamera.near = Camera.mainCamera.near;
            waterCamera.nearClipPlane = Camera.mainCamera.nearClipPlane;
            waterCamera.fieldOfView = Camera.mainCamera.fieldOfView;
            waterCamera.cullingMask = cullingMask;
            waterCamera.clearFlags = CameraClearFlags.Skybox;

            Skybox skybox = Camera.mainCamera.GetComponent<Skybox>();
            Skybox lSkybox = waterCameraObject.AddComponent<Skybox>();

            // Falls back to the scene-wide skybox when the main camera has none of its own.
            if (skybox == null)
            {
                lSkybox.material = RenderSettings.skybox;
            }
            else
            {
                lSkybox.material = skybox.material;
            }

        }
        else
        {
            waterCameraTrans = waterCameraObject.transform;
            mainCameraTrans = Camera.mainCamera.transform;
            waterCamera = waterCameraObject.GetComponent<Camera>();
            // The texture is read from the shared camera, so Update binds the same texture on
            // every instance.
            rt = waterCamera.targetTexture;
        }

        // Paired with the unsubscribe in OnDestroy. Until a level event arrives, the loaded
        // shaders are not assigned and the materials keep their own.
        WaterReflectionHelper.ReflectionLevelChanged += ReflectionLevelChanged;
    }

    private void InitWithSeaShore()
    {
        waterMaterial = Transform.FindChild("water_mesh").gameObject.renderer.material;
        seashoreMaterial = Transform.FindChild("water_seashore_mesh").gameObject.renderer.material;

        ReflectionShader = (Shader)Resources.Load("Shaders/WaterShaderRT");
        SimpleShader = (Shader)Resources.Load("Shaders/WaterShaderSimple");
        SeashoreReflectionShader = (Shader)Resources.Load("Shaders/SeashoreRT");
        SeashoreSimpleShader = (Shader)Resources.Load("Shaders/SeashoreSimple");

        // Mac builds swap the seashore mesh's two UV channels before use.
        if (Version.IsMac)
        {
            MacSwitchUVOnSeashore();
        }

        InitReflectionCamera();
    }

    private void MacSwitchUVOnSeashore()
    {
        MeshFilter lMeshFilter = Transform.FindChild("water_seashore_mesh").gameObject.GetComponent<MeshFilter>();

        if (lMeshFilter != null)
        {
            Vector2[] lTempUV = lMeshFilter.mesh.uv;

            lMeshFilter.mesh.uv = lMeshFilter.mesh.uv1;
            lMeshFilter.mesh.uv1 = lTempUV;
        }
    }


    private void OnDestroy()
    {
        WaterReflectionHelper.ReflectionLevelChanged -= ReflectionLevelChanged;
    }


    private void ReflectionLevelChanged(object sender, System.EventArgs e)
    {
        // The new level arrives as a boxed integer in sender, not in e.
        WaterReflectionLevel waterReflectionLevel = (WaterReflectionLevel)(int)sender;

        switch (waterReflectionLevel)
        {
            case WaterReflectionLevel.Full:
                enabled = true;
                waterMaterial.shader = ReflectionShader;
                if (seashoreMaterial != null)
                    seashoreMaterial.shader = SeashoreReflectionShader;
                if (waterCameraObject != null)
                    waterCameraObject.active = true;
                // Full: renders every layer except 1, 2 and 13.
                cullingMask = ~((1 << 1) + (1 << 2) + (1 << 13));
                break;

            case WaterReflectionLevel.Off:
                // Disabling the component stops its FixedUpdate and Update, so the camera is no
                // longer moved and its texture is no longer rebound.
                enabled = false;
                waterMaterial.shader = SimpleShader;
                if (seashoreMaterial != null)
                    seashoreMaterial.shader = SeashoreSimpleShader;
                if (waterCameraObject != null)
                    waterCameraObject.active = false;
                break;

            case WaterReflectionLevel.Simple:
                enabled = true;
                waterMaterial.shader = ReflectionShader;
                if (seashoreMaterial != null)
                    seashoreMaterial.shader = SeashoreReflectionShader;
                if (waterCameraObject != null)
                    waterCameraObject.active = true;
                // Simple: renders only layer 4, the same layer the water raycast uses.
                cullingMask = 1 << 4;
                break;

            case WaterReflectionLevel.Sky:
                enabled = true;
                waterMaterial.shader = ReflectionShader;
                if (seashoreMaterial != null)
                    seashoreMaterial.shader = SeashoreReflectionShader;
                if (waterCameraObject != null)
                    waterCameraObject.active = true;
                // Sky: no layers, so the camera draws only its skybox clear.
                cullingMask = 0;
                break;
        }
    }


    private void Update()
    {
        if (waterCameraObject != null)
        {
            // Rebound every frame while the shared camera exists, so each instance's materials
            // show the shared texture.
            waterMaterial.SetTexture("_ReflectionRenderTexture", rt);
            if (seashoreMaterial != null)
                seashoreMaterial.SetTexture("_ReflectionRenderTexture", rt);
        }
    }
}
