/*
 * Shows one of three pairs of panels, design, motor or brake, at a time. Each public method hides
 * the four panels of the other two pairs and then shows its own pair. All six references must be
 * set in the Inspector, or the method fails partway through.
 */
using UnityEngine;

public class Custom : MonoBehaviour
{
    /// <summary>
    /// The panels come in pairs, and each pair is always switched on and off together.
    /// </summary>
    public GameObject paneldesign1;
    public GameObject paneldesign2;
    public GameObject panelmotor1;
    public GameObject panelmotor2;
    public GameObject panelbrake1;
    public GameObject panelbrake2;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// Leaves only the motor pair visible.
    /// </summary>
    public void custommotor()
    {
        paneldesign1.SetActive(false);
        paneldesign2.SetActive(false);
        panelbrake1.SetActive(false);
        panelbrake2.SetActive(false);
        panelmotor1.SetActive(true);
        panelmotor2.SetActive(true);
    }

    /// <summary>
    /// Leaves only the design pair visible.
    /// </summary>
    public void customdesign()
    {
        panelbrake1.SetActive(false);
        panelbrake2.SetActive(false);
        panelmotor1.SetActive(false);
        panelmotor2.SetActive(false);
        paneldesign1.SetActive(true);
        paneldesign2.SetActive(true);
    }

    /// <summary>
    /// Leaves only the brake pair visible.
    /// </summary>
    public void custombrake()
    {
        paneldesign1.SetActive(false);
        paneldesign2.SetActive(false);
        panelmotor1.SetActive(false);
        panelmotor2.SetActive(false);
        panelbrake1.SetActive(true);
        panelbrake2.SetActive(true);
    }
}
