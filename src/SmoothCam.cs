/*
 * Follows a chosen animal with the camera. Each Update, TargetChange shows selectAnimal[count],
 * hides the others, saves a matching "SelectedAnimal" index and points target at the shown object;
 * then the one of dragon1, d2, d3 and d4 that matches count is shown. LateUpdate, which Unity runs
 * after every Update, eases the camera toward a spot above and behind target. RightArrow and
 * LeftArrow wrap count through 0 to 3, so selectAnimal needs at least four entries.
 */
using UnityEngine;


public class SmoothCam : MonoBehaviour
{
    public Transform target;
    public float distance;
    public float height;
    public float positionDamping;
    public float rotationDamping;
    public int a;
    /// <summary>
    /// Selected index, from 0 to 3. Update and TargetChange read it every frame, and only the arrow
    /// methods change it.
    /// </summary>
    public int count;

    public GameObject[] selectAnimal;

    public GameObject dragon1;
    public GameObject d2;
    public GameObject d3;
    public GameObject d4;
    void Start()
    {
        Time.timeScale = 1;
    }
    /// <summary>
    /// Unity calls Reset when the component is added or reset in the editor. It fills these
    /// defaults: 3 units behind, 1 unit above, 6 units and 60 degrees per second.
    /// </summary>
    public void Reset()

    {
        distance = 3;
        height = 1;
        positionDamping = 6.0f;
        rotationDamping = 60.0f;
    }

    void Update()
    {
        TargetChange();
        if (count == 0)
        {
            dragon1.SetActive(true);
            d2.SetActive(false);
            d3.SetActive(false);
            d4.SetActive(false);
        }
        if (count == 1)
        {
            d2.SetActive(true);
            dragon1.SetActive(false);
            d3.SetActive(false);
            d4.SetActive(false);
        }
        if (count == 2)
        {
            d2.SetActive(false);
            dragon1.SetActive(false);
            d3.SetActive(true);
            d4.SetActive(false);
        }

        if (count == 3)
        {
            d4.SetActive(true);
            d2.SetActive(false);
            dragon1.SetActive(false);
            d3.SetActive(false);
        }

    }


    public void LateUpdate()
    {
        ensureReferencesAreIntact();

        // Goal point: with height 1 and distance 3, it lies one unit along target's up and three
        // units behind target's forward.
        var wantedPosition = target.position + target.up * height - target.forward * distance;
        var wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);

        // MoveTowards caps each step at positionDamping × deltaTime, so the camera moves at a
        // steady 6 units per second without overshooting. At 60 frames per second that is 0.1
        // units a frame.
        transform.position = Vector3.MoveTowards(
            transform.position,
            wantedPosition,
            positionDamping * Time.deltaTime);

        // Turns at most rotationDamping degrees per second toward facing target.
        transform.rotation = Quaternion.RotateTowards(
            transform.rotation,
            wantedRotation,
            rotationDamping * Time.deltaTime);
    }


    /// <summary>
    /// Logs an error and disables this component when no target is set, so Unity stops calling
    /// Update and LateUpdate on later frames.
    /// </summary>
    void ensureReferencesAreIntact()
    {
        if (target == null)
        {
            Debug.LogError("No target is set in the SmoothFollow Script attached to " + name);
            enabled = false;
        }
    }

    /// <summary>
    /// Steps forward, wrapping from 3 to 0.
    /// </summary>
    public void RightArrow()
    {
        if (count < 3)
        {

            count++;
        }
        else
        {
            count = 0;
        }
        Debug.Log(count);
    }

    
    /// <summary>
    /// Steps back, wrapping from 0 to 3.
    /// </summary>
    public void LeftArrow()
    {
        if (count == 0)
        {
            count = 3;
            
        }
        else
        {
            count--;
        }
        Debug.Log(count);
    }

   

    public void TargetChange()
    {
        for (int i = 0; i < selectAnimal.Length; i++)
        {
            if (i == count)
            {
                selectAnimal[count].SetActive(true);
                // Maps the shown object's name to a saved index, so renaming an entry in
                // selectAnimal changes what is saved. Names other than Horse1–Horse4 save 0. This
                // runs every frame.
                switch (selectAnimal[count].name)
                {

                    case "Horse1":
                        PlayerPrefs.SetInt("SelectedAnimal", 0);
                        break;
                    case "Horse2":
                        PlayerPrefs.SetInt("SelectedAnimal", 1);
                        // This only prints when the key equals 2; the selection and the saved
                        // index are the same either way.
                        if (PlayerPrefs.GetInt("locii") == 2)
                        {
                            print("good");
                        }
                        else
                        {

                        }
                        break;
                    case "Horse3":
                      
                        if (PlayerPrefs.GetInt("locii1") == 2)
                        {
                            print("good1");
                        }
                        else
                        {

                        }
                        PlayerPrefs.SetInt("SelectedAnimal",2);
                        
                        break;
                    case "Horse4":
                       
                        if (PlayerPrefs.GetInt("locii2") == 2)
                        {
                            print("good1");
                        }
                        else
                        {

                        }
                        PlayerPrefs.SetInt("SelectedAnimal",3);
                        
                        break;
                    default:
                        PlayerPrefs.SetInt("SelectedAnimal",0);
                        break;
               
                }


        }
            else
            {
                selectAnimal[i].SetActive(false);
            }
        }
        // Set after the loop, so LateUpdate later in the same frame follows the object just shown.
        target = selectAnimal[count].transform;
    }
    




}
