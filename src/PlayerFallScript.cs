using UnityEngine;

/// <summary>
/// Holds motorcycle and rider objects; its methods are still empty.
/// </summary>
public class PlayerFallScript : MonoBehaviour
{
    public GameObject[] motorcycle;

    public GameObject[] Rider;
    bool called;
    // Start is called before the first frame update
    void Start()
    {
           
    }         

    // Update is called once per frame
    void Update()
    {
      
    }

    void CharacterFall()
    {
       
    }

}
