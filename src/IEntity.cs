/*
 * Declares the input command values and a contract for anything moved between two positions.
 */
using UnityEngine;

public enum EInputPressed { Go, Right, Left, Stop }

public interface IEntity
{
    Transform transform { get; }

    public void MoveFromTo(Vector3 startPosition, Vector3 endPosition);
}
