/*
 * Builds a character from a base prefab chosen by role id and gathers the skinned meshes of each
 * equipment slot from its children. It then merges the chosen parts into one SkinnedMeshRenderer
 * on the root. The Refresh overloads all end in the parameterless Refresh. For each slot, that
 * Refresh loads a prefab when a sign is set, or reuses the base part when it is not. The data and
 * hips fields are filled only by CreateRole, so Refresh needs it to run first. Roles 11 to 13 are
 * kept as plain prefabs and never recombined.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using RenneVo.Data;
public class Character : MonoBehaviour {
	/// <summary>
	/// Maps role ids to base prefab signs, and several ids share one sign. An id not listed makes
	/// the lookup in CreateRole throw KeyNotFoundException.
	/// </summary>
	private static Dictionary<int,String> roleIdSigns = new Dictionary<int, string>(){
		{1,"ZS"},
		{2,"ZS"},
		{3,"XZ"},
		{4,"XZ"},
		{5,"LR"},
		{6,"LR"},

		{11,"Beryl"},
		{12,"Brook"},
		{13,"Chad"},

		{14,"SW"},
		{15,"SW"},

		{16,"ZS2"},
		{17,"ZS2"},

		{18,"DZ"},
		{19,"DZ"},

		{20,"SS"},
		{21,"SS"},

		{22,"SM"},
		{23,"SM"},

		{24,"FS"},
		{25,"FS"}
	};

	/// <summary>
	/// Slot names, used as child-name suffixes and as dictionary keys. Their order sets the order
	/// in which the parts are combined.
	/// </summary>
	private static string[] elements = {"Hair","Face","Body","Headdress","Clothes","Shoes","Bracers","Weapon","SubWeapon"};



	private GameObject model;
	public Animator animator;
	private int roleId;
	public int RoleId{ get { return roleId; } }
	[HideInInspector]
	public bool unRefresh = false;
	private SkinnedMeshRenderer modelSmr;

	/// <summary>
	/// The default renderers for each slot, taken from the base prefab's own children.
	/// </summary>
	private Dictionary<string,List<SkinnedMeshRenderer>> data;
	/// <summary>
	/// Every transform under the model, searched by name when the bones are remapped.
	/// </summary>
	private Transform[] hips;

	[HideInInspector]
	public string weapon = string.Empty;
	[HideInInspector]
	public string subWeapon = string.Empty;
	[HideInInspector]
	public string head = string.Empty;
	[HideInInspector]
	public string hair = string.Empty;
	[HideInInspector]
	public string clothes = string.Empty;
	[HideInInspector]
	public string bracers = string.Empty;
	[HideInInspector]
	public string shoes = string.Empty;

    private const int COMBINE_TEXTURE_MAX = 512;
    private const string COMBINE_DIFFUSE_TEXTURE = "_MainTex";

    #region 回调
    public delegate void LoginFunc();
	public LoginFunc onStartOver;
	public LoginFunc onStartUp;
    #endregion

    public static Character CreateRole(int roleId = 1,Transform parent = null
	                                   ,string weapon = "",string subWeapon = ""
	                                   ,string head = "",string clothes = ""
	                                   ,string bracers = "",string shoes = "",string hair = "")
    {
		string sign = roleIdSigns[roleId];
		string resource = "Character/Base/" + sign;
		GameObject obj = (GameObject)Resources.Load (resource, typeof(GameObject));
		obj = Instantiate (obj, parent);
		Character character = obj.AddComponent<Character> ();
		character.roleId = roleId;
		character.model = obj;
		character.animator = character.model.GetComponent<Animator> ();

		// These roles return before modelSmr, hips and data are set. unRefresh then makes every
		// later Refresh do nothing.
		if (roleId == 11 || roleId == 12 || roleId == 13) {
			character.unRefresh = true;
			return character;
		}

		character.modelSmr = character.model.AddComponent<SkinnedMeshRenderer> ();
		character.modelSmr.receiveShadows = false;
		character.hips = character.model.GetComponentsInChildren<Transform> ();
		Dictionary<string,List<SkinnedMeshRenderer>> tempData = new Dictionary<string, List<SkinnedMeshRenderer>> ();
		for (int i = 0; i < elements.Length; i++) {
            string key = elements[i];
			// Looks up a child such as "ZS_Hair" for sign ZS. Slots with no such child are left
			// out of data.
			Transform elemTF = character.model.transform.FindChild (sign + "_" + key);
			if (elemTF != null) {
				if (!tempData.ContainsKey (key)) {
					tempData [key] = new List<SkinnedMeshRenderer> ();
				}
				SkinnedMeshRenderer[] ss = elemTF.GetComponentsInChildren<SkinnedMeshRenderer> ();
				for (int j = 0; j < ss.Length; j++) {
					tempData [key].Add (ss [j]);
				}
				// The source parts are hidden, because their meshes are drawn through the combined
				// renderer instead.
				elemTF.gameObject.SetActive (false);
			}
		}

		character.data = tempData;
		character.Refresh (weapon, subWeapon, head, clothes, bracers, shoes, hair);

		return character;
	}

	public static Character CreateRole(int roleId,Transform parent, List<short> items){
		// Combines once with default parts, then again with the given items.
		Character c = CreateRole (roleId, parent, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
		c.Refresh (items);
		return c;
	}


	public void Refresh(List<short> items){
		string weapon = string.Empty;
		string subWeapon = string.Empty;
		string head = string.Empty;
		string clothes = string.Empty;
		string bracers = string.Empty;
		string shoes = string.Empty;
		string hair = string.Empty;

		if (items != null) {
			for (int i = 0; i < items.Count; i++) {
				// Each item's sub-type picks its slot. A later item of the same sub-type
				// overwrites an earlier one, and unknown sub-types are ignored.
				string sign = TableItem.getSign (items [i]);
				switch (TableItem.getSubType (items [i])) {
				case 1:
					weapon = sign;
					break;
				case 2:
					subWeapon = sign;
					break;
				case 3:
					if (sign.IndexOf ("Hair") > -1) { //暂时用 Hair
						hair = sign;
					} else {
						head = sign;
					}
					break;
				case 4:
					clothes = sign;
					break;
				case 5:
					bracers = sign;
					break;
				case 6:
					shoes = sign;
					break;
				default:
					break;
				}
			}
		}

		Refresh (weapon, subWeapon, head, clothes, bracers, shoes, hair);
	}

	public void Refresh(string weapon ,string subWeapon
		,string head ,string clothes
		,string bracers ,string shoes
		,string hair)
	{
		this.weapon = weapon;
		this.subWeapon = subWeapon;
		this.head = head;
		this.clothes = clothes;
		this.bracers = bracers;
		this.shoes = shoes;
		this.hair = hair;
		Refresh ();
	}

	public void Refresh(){
		if (unRefresh) {
			return;
		}
		Dictionary<string,string> items = new Dictionary<string, string> (){
			{"Hair",hair},
			{"Face",string.Empty},
			{"Body",string.Empty},
			{"Headdress",head},
			{"Clothes",clothes},
			{"Shoes",shoes},
			{"Bracers",bracers},
			{"Weapon",weapon},
			{"SubWeapon",subWeapon}
		};

		List<SkinnedMeshRenderer> combineList = new List<SkinnedMeshRenderer> ();
		for (int i = 0; i < elements.Length; i++) {
			string key = elements [i];
			if (items [key] != string.Empty) {
				string resource = "Character/Element/" + items [key];
				GameObject gitem = (GameObject)Resources.Load (resource, typeof(GameObject));
				// If the prefab fails to load, the slot adds nothing and does not fall back to the
				// base part.
				if (gitem != null) {
					SkinnedMeshRenderer[] subSmr = gitem.GetComponentsInChildren<SkinnedMeshRenderer> ();
					for (int j = 0; j < subSmr.Length; j++) {
						combineList.Add (subSmr [j]);
					}
				}
			} else {
				if (data.ContainsKey (key)) {
					// The base Headdress is skipped whenever a hair sign is set. For example, with
					// hair set and head empty, neither headdress part is drawn.
					if(key != "Headdress" || items ["Hair"] == string.Empty){
						for (int j = 0; j < data [key].Count; j++) {
							combineList.Add (data [key] [j]);
						}
					}
				}
			}
		}

		//combine
		List<CombineInstance> combineInstanceArrays = new List<CombineInstance>();
		List<Material> materials = new List<Material>();
		List<Transform> bones = new List<Transform>();
		for (int j = 0; j < combineList.Count; j++) {
			SkinnedMeshRenderer smr = combineList[j];
			CombineInstance ci = new CombineInstance();
			// Only the mesh is set, so each source keeps its own space (useMatrices is false
			// below) and uses submesh 0.
			ci.mesh = smr.sharedMesh;
			combineInstanceArrays.Add (ci);
			materials.AddRange (smr.sharedMaterials);
			// Each part's bones are matched by name onto the instantiated skeleton, so loaded
			// prefabs deform with this character's transforms.
			foreach (Transform bone in smr.bones) {
				foreach (Transform hipsChild in hips) {
					if(hipsChild.name == bone.name) {
						bones.Add (hipsChild);
						break;
					}
				}
			}
		}
        //合并图集
        bool bCombineTexture = false;
        Material bgMaterial = null;
        List <Vector2[]> cacheUVs = null;
        if (bCombineTexture) {
            bgMaterial = new Material(Shader.Find("MK/Toon/Free"));
            cacheUVs = new List<Vector2[]>();

            List<Texture2D> texs = new List<Texture2D>();
            for (int i = 0; i < materials.Count; i++) {
                texs.Add(materials[i].GetTexture(COMBINE_DIFFUSE_TEXTURE) as Texture2D);
            }
            Texture2D bgTex = new Texture2D(COMBINE_TEXTURE_MAX, COMBINE_TEXTURE_MAX, TextureFormat.ARGB32, true);
            Rect[] packingResult = bgTex.PackTextures(texs.ToArray(), 0);

            bgMaterial.mainTexture = bgTex;

            for (int i = 0; i < combineInstanceArrays.Count; i++)
            {
                Vector2[] uvs = combineInstanceArrays[i].mesh.uv;
                Vector2[] newUVs = new Vector2[uvs.Length];
                for (int k = 0; k < uvs.Length; k++)
                {
                    newUVs[k] = new Vector2((uvs[k].x * packingResult[i].width) + packingResult[i].x,
                        (uvs[k].y * packingResult[i].height) + packingResult[i].y);
                }
                // The shared meshes are edited in place, so their original UVs are kept and put
                // back after combining.
                cacheUVs.Add(combineInstanceArrays[i].mesh.uv);
                combineInstanceArrays[i].mesh.uv = newUVs;
            }
        }

        modelSmr.sharedMesh = new Mesh();
		// mergeSubMeshes follows the atlas flag. With it false, there is one submesh per source
		// mesh, which lines up with the materials list assigned below.
		modelSmr.sharedMesh.CombineMeshes(combineInstanceArrays.ToArray(), bCombineTexture, false);
		modelSmr.bones = bones.ToArray();

        if (bCombineTexture) {
            modelSmr.material = bgMaterial;
            for (int i = 0; i < combineInstanceArrays.Count; i++)
            {
                combineInstanceArrays[i].mesh.uv = cacheUVs[i];
            }
        } else {
            modelSmr.materials = materials.ToArray();
        }
    }

    /// <summary>
    /// Each of these methods calls its delegate only when one has been assigned.
    /// </summary>
    public void StartOver(){
        if (onStartOver != null)
            onStartOver();
    }
    public void StartUp(){
        if (onStartUp != null)
            onStartUp();
    }

}
