/*
 * Drives the car straight ahead under constant torque and brakes it when forward rays hit
 * something. FixedUpdate sets motor torque and zero steering. Update spins the wheel meshes from
 * wheel rpm, computes Speed from the rear-left wheel, then calls Sensors, which sets brake torque
 * on all four wheels.
 */
using UnityEngine;

public class CarControllerScript : MonoBehaviour
{
    public WheelCollider wheelFL;//Front left
    public WheelCollider wheelFR;//Front right
    public WheelCollider wheelRL;//Rear left
    public WheelCollider wheelRR;//Rear right
    public float maxtorque;
    public Transform wheelFLtransform;
    public Transform wheelFRtransform;
    public Transform wheelRLtransform;
    public Transform wheelRRtransform;
    public float Speed;



    // Use this for initialization
    void Start()
    {

    }

    //FixedUpdate is called once per physics frame
    void FixedUpdate()
    {
        // Reapplied each physics step and never lowered by Sensors, which only adds brake torque
        // on top; maxtorque 10 gives 200 on every wheel.
        wheelRR.motorTorque = maxtorque * 20; //Rear Right Motor
        wheelRL.motorTorque = maxtorque * 20; //Rear Left Motor
        wheelFL.motorTorque = maxtorque * 20; //Front Left Motor
        wheelFR.motorTorque = maxtorque * 20; //Front Right Motor
        // Steering is pinned at 0 every step, so the car never turns.
        wheelFL.steerAngle = 0;
        wheelFR.steerAngle = 0;

    }


    void OnCollisionEnter(Collision collision)
    {
		
    }

    void OnCollisionExit(Collision collisionInfo)
    {
		
    }

    void Update()
    {
        //Changing the Wheel Rotational Rotation according to CarMovement speed
        wheelFLtransform.Rotate(wheelFL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        wheelFRtransform.Rotate(wheelFR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        wheelRLtransform.Rotate(wheelRL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
        wheelRRtransform.Rotate(wheelRR.rpm / 60 * 360 * Time.deltaTime, 0, 0);

        // 22/7 approximates pi, so this is circumference times rpm times 60 minutes over 1000,
        // which is km/h when radius is in metres; radius 0.5 at 300 rpm gives about 3.143 * 300 *
        // 60 / 1000 = 56.6.
        Speed = (2 * (22f / 7f) * wheelRL.radius * wheelRL.rpm * 60) / 1000;
        Sensors();
    }

    void Sensors()
    {
        Vector3 sensorStartPos = transform.position;
        sensorStartPos += transform.forward * 2;
        RaycastHit hit;
        // Set by the first two rays so that a later miss cannot release brakes an earlier hit
        // applied.
        bool obstacle = false;
        // Each ray is 5 units long and starts 2 units ahead of the car's origin: centre first,
        // then 1 unit right, then 1 unit left; any hit sets brake torque 10 on every wheel.
        if (Physics.Raycast(sensorStartPos, transform.forward, out hit, 5))
        {
            Debug.DrawLine(sensorStartPos, hit.point, Color.white);
            wheelRL.brakeTorque = 10;
            wheelRR.brakeTorque = 10;
            wheelFL.brakeTorque = 10;
            wheelFR.brakeTorque = 10;
            obstacle = true;
        }
        else
        {
            wheelRL.brakeTorque = 0; 
            wheelRR.brakeTorque = 0;
            wheelFL.brakeTorque = 0;
            wheelFR.brakeTorque = 0;
        }
        sensorStartPos += transform.right * 1;
        if (Physics.Raycast(sensorStartPos, transform.forward, out hit, 5))
        {
            Debug.DrawLine(sensorStartPos, hit.point, Color.white);
            wheelRL.brakeTorque = 10;
            wheelRR.brakeTorque = 10;
            wheelFL.brakeTorque = 10;
            wheelFR.brakeTorque = 10;
            obstacle = true;
        }
        else if (!obstacle)
        {
            wheelRL.brakeTorque = 0; 
            wheelRR.brakeTorque = 0;
            wheelFL.brakeTorque = 0;
            wheelFR.brakeTorque = 0;
        }

        sensorStartPos = transform.position;
        sensorStartPos += transform.forward * 2;
        sensorStartPos -= transform.right * 1;
        
        if (Physics.Raycast(sensorStartPos, transform.forward, out hit, 5))
        {
            Debug.DrawLine(sensorStartPos, hit.point, Color.white);
            wheelRL.brakeTorque = 10;
            wheelRR.brakeTorque = 10;
            wheelFL.brakeTorque = 10;
            wheelFR.brakeTorque = 10;
        }
        else if (!obstacle)
        {
            wheelRL.brakeTorque = 0; 
            wheelRR.brakeTorque = 0;
            wheelFL.brakeTorque = 0;
            wheelFR.brakeTorque = 0;
        }
        
        

    }
}
