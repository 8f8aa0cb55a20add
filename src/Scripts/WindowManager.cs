using UnityEngine;

public class WindowManager : MonoBehaviour
{
    public static WindowManager i;
    /// <summary>
    /// Setting a flag from outside starts the move, and it is cleared on arrival. Only one should
    /// be true at a time, since both moves run each frame and would cancel.
    /// </summary>
    public bool leftPanelOtwieranie, leftPanelZamykanie;
    public Vector3 leftPanelPositionOtwieranie, leftPanelPositionZamykanie;
    public GameObject leftPanelObject;
    public float moveSpeed;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void Awake()
    {
        // The last WindowManager to wake becomes the shared instance.
        i = this;
    }

    // Update is called once per frame
    void Update()
    {
        // jezeli zmienne leftPanelOtwieranie lub leftPanelZamykanie będą true to panel będzie przemieszczany do zadanej pozycji we współrzędnych lokalnych na scenie
        if(leftPanelOtwieranie == true)
        {
            // MoveTowards never overshoots, so the exact-equality check below is eventually met.
            // The step is moveSpeed × deltaTime, e.g. 600 × 0.0167 ≈ 10 units per frame at 60 fps.
            leftPanelObject.transform.localPosition = Vector3.MoveTowards(leftPanelObject.transform.localPosition, leftPanelPositionOtwieranie, moveSpeed * Time.deltaTime);

            // ustawienie bool leftPanelOtwieranie na false gdy panel osiągnie zadaną pozycję na scenie. 
            if(leftPanelObject.transform.localPosition == leftPanelPositionOtwieranie)
            {
                // zabezpieczające
                leftPanelOtwieranie = false;
                leftPanelObject.transform.localPosition = leftPanelPositionOtwieranie;
            }
        }
        if(leftPanelZamykanie == true)
        {
            leftPanelObject.transform.localPosition = Vector3.MoveTowards(leftPanelObject.transform.localPosition, leftPanelPositionZamykanie, moveSpeed * Time.deltaTime);

            // ustawienie bool leftPanelZamykanie na false gdy panel osiągnie zadaną pozycję na scenie. 
            if (leftPanelObject.transform.localPosition == leftPanelPositionZamykanie)
            {
                // zabezpieczające
                leftPanelZamykanie = false;
                leftPanelObject.transform.localPosition = leftPanelPositionZamykanie;
            }
        }
    }
}
