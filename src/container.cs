/*
 * Start draws one random index and gives every container object and every door object the meshes
 * at that same index, so doors match their container. Random.Range with ints excludes the top
 * bound, so meshes_door needs at least as many entries as meshes_cont.
 */
using UnityEngine;

public class container : MonoBehaviour
{
    public Mesh[] meshes_cont;
    public Mesh[] meshes_door;
    public GameObject[] objects_cont;
    public GameObject[] objects_door;
    void Start()
    {
        int rand = Random.Range(0, meshes_cont.Length);
        for (int i = 0; i < objects_cont.Length; i++)
            objects_cont[i].gameObject.GetComponent<MeshFilter>().mesh = meshes_cont[rand];
        for (int i = 0; i < objects_door.Length; i++)
            objects_door[i].gameObject.GetComponent<MeshFilter>().mesh = meshes_door[rand];
    }
}
