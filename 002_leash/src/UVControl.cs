/*
 * Builds mesh UVs from each vertex's XY position, offset by m_MeshCenter, rotated, divided by
 * m_UVScale, recentred and mirrored in U. Start applies this once, and every frame when m_Update
 * is set.
 */
using System.Collections;
using UnityEngine;

public class UVControl : MonoBehaviour {
    public MeshFilter m_MeshFilter;
    public Vector2 m_MeshCenter;
    public float m_Rotate;
    public bool m_Update = false;
    public float m_UVScale = 1f;

    private Vector2 m_vUVCenter = new Vector2(0.5f, 0.5f);
    private Vector2 m_vUVScale = new Vector2(-1f, 1f);

    void Start() {
        UpdateUVs();
        if(m_Update)
            StartCoroutine(crUpdater());
    }

    IEnumerator crUpdater() {
        while(true) {
            yield return null;
            UpdateUVs();
        }
    }

    void UpdateUVs() {
        Vector3[] vs = m_MeshFilter.mesh.vertices;
        Vector2[] vuvs = new Vector2[vs.Length];

        for(int i = 0; i < vuvs.Length; i++)
            vuvs[i] = Vector2.Scale(m_vUVCenter + AIUtils.Rotate((Vector2)vs[i] - m_MeshCenter, Mathf.Deg2Rad * m_Rotate) / m_UVScale, m_vUVScale);

        m_MeshFilter.mesh.uv = vuvs;
    }
}
