using UnityEngine;

public class ParticleStopper : MonoBehaviour {
	ParticleEmitter _particle;
	public float _delay;
	// Use this for initialization
	void Start () {
		// Uses the second child's emitter; the object needs at least two children.
		_particle = transform.GetChild (1).particleEmitter;
		Invoke ("After",_delay);
	}
	
	void After () {
		_particle.emit = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
