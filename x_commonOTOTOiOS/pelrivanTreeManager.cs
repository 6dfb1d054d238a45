using System;using System.Collections.Generic;using System.Linq;
namespace x_commonOTOTOiOS{
/// <summary>This class uses a hybrid tree structure with pointers from child nodes to their parent nodes and back. The entire tree is stored in a single List&lt;treeNodes&gt;.</summary>
public class pelrivanTreeManager{
#region public vars
/// <summary>This list is a current snapshot of the applied dynamic UI filters.<para>Use this list to populate the recycler view.</para></summary>
public static List<treeNode> DynamicList{get{return _dynamicList;}private set{_dynamicList=value;}}
/// <summary>There are currently no public setters. If a tree method were to be destructive, you would only need to do a find it and not a search.</summary>
public static Dictionary<string,treeNode> TreeDict{get;private set;}
#endregion
#region private vars
static List<treeNode> _tree;//this is the tree
static List<treeNode> _dynamicList=new List<treeNode>();
#endregion 
#region public methods
/// <summary>Clears tree contents</summary>
public static void Reset(){SetData(new List<treeNode>());}

/// <summary>Set the tree contents</summary>
public static void SetData(List<treeNode> treeCollection){Fleets=treeCollection;}

/// <summary>Takes the full listing of data known and strips out what the UI needs to show and in what order.</summary>
public static void RefreshDynamicTreeList(string query,bool statusActive,bool statusOff,bool statusDisconnected){
    // The order matters: visibility is cleared, set by query, then only ever narrowed by the
    // status and collapse passes, so the list reflects all three filters.
    _ResetVisibilty(Fleets);
    // Matching is done on lowercased text, so IsQueryMatch is expected to compare in lowercase; a
    // null query throws here.
    _FlagIsVisibleByQuery(Fleets,query.ToLower(),false);
    // This must run after the query pass, because it only clears flags; a container stays visible
    // only if some descendant unit passes the status filter.
    _FlagInvisibleByStatusFilter(Fleets,statusActive,statusOff,statusDisconnected);
    // Collapse runs last so a collapsed container remains visible while its descendants are
    // hidden.
    _FlagInvisibleByCollapse(Fleets,true);
    List<treeNode> templist=new List<treeNode>();
    _FillListWithVisibleItems(templist,Fleets);
    // Only units reach the UI list; fleets and groups are collected only to walk their children.
    DynamicList=templist.Where(x=>x.CellType==eCellSearchType.unit).ToList();
    }//RefreshDynamicTreeList

/// <summary>Supercedes the tri-state tree select to allow a global collapse or expand regardless of user's current expanded mix.</summary>
public static void ForceCollapse(bool shouldCollapse){_ResetCollapse(Fleets,shouldCollapse);}

/// <summary>(fleets,groups,units)</summary>
public static TreeCount GetAssetsCount(List<treeNode> treeFleets){
    int fleetCount=0;int groupCount=0;int unitCount=0;
    foreach(treeNode fleet in treeFleets){fleetCount++;
        // Every fleet and group is cast to collapsableNode; a unit at those levels throws. The
        // counts ignore visibility, for example 2 fleets with 3 groups holding 10 units gives
        // (2,3,10).
        foreach(treeNode group in((collapsableNode)fleet).Children){groupCount++;
            unitCount+=((collapsableNode)group).Children.Count;
            }//foreach
        }//foreach
    return new TreeCount(fleetCount,groupCount,unitCount);
    }//GetAssetsCount
    #endregion
#region private methods
/// <summary>Set a listing of fleets as the new data otherwise send Reset to clear.</summary>
static List<treeNode> Fleets{get{return _tree==null?new List<treeNode>():_tree;}set{_tree=value;FillTreeDictrionary();}}

/// <summary>
/// Every node is hidden first, so flags from the previous refresh never carry over.
/// </summary>
static void _ResetVisibilty(List<treeNode> collection){
    foreach(treeNode item in collection){item.IsVisible=false;if(item.CellType!=eCellSearchType.unit){_ResetVisibilty(((collapsableNode)item).Children);}}}//_ResetVisibilty

/// <summary>
/// Units have no collapse state, so only fleets and groups are changed.
/// </summary>
static void _ResetCollapse(List<treeNode> collection,bool shouldCollapse){
    foreach(treeNode item in collection){if(item.CellType!=eCellSearchType.unit){((collapsableNode)item).IsCollapsed=shouldCollapse;_ResetCollapse(((collapsableNode)item).Children,shouldCollapse);}}}//_ResetCollapse

static bool _FlagIsVisibleByQuery(List<treeNode> collection,string query,bool parentIsMatch){
    bool branchChildMatch=false;//bubbles true if any leaves match search
    foreach(treeNode item in collection){
        // A match on a container makes all its descendants visible, even when they do not match
        // themselves.
        item.IsVisible=item.IsQueryMatch(query)||parentIsMatch;//don't close prematurely to allow recursive check for better descendants
        //for containers, use child match results in addition to name match of self
        if(item.CellType!=eCellSearchType.unit){item.IsVisible=_FlagIsVisibleByQuery(((collapsableNode)item).Children,query,item.IsVisible);}//needed for cell dependency between parent visibility and child's ancestors to avoid holes in list in event of ui expand collapse
        branchChildMatch|=item.IsVisible;
        }//foreach
    return branchChildMatch;
    }//_FlagIsVisibleByQuery

static void _FlagInvisibleByCollapse(List<treeNode> collection,bool parentIsExpanded){
    foreach(treeNode item in collection){
        // Once an ancestor is collapsed, everything below it is hidden, whatever its own collapse
        // state.
        item.IsVisible&=parentIsExpanded;
        if(item.CellType!=eCellSearchType.unit){_FlagInvisibleByCollapse(((collapsableNode)item).Children,parentIsExpanded&&!((collapsableNode)item).IsCollapsed);}
        }//foreach
    }//_FlagInvisibleByCollapse

static bool _FlagInvisibleByStatusFilter(List<treeNode> collection,bool statusActive,bool statusOff,bool statusDisconnected){
    bool branchChildMatch=false;//bubbles true if any leaves match filter
    foreach(treeNode item in collection){
        if(item.CellType==eCellSearchType.unit){item.IsVisible&=item.IsFilterMatch(statusActive,statusOff,statusDisconnected);}
        else{item.IsVisible&=_FlagInvisibleByStatusFilter(((collapsableNode)item).Children,statusActive,statusOff,statusDisconnected);}
        branchChildMatch|=item.IsVisible;
        }//foreach
    return branchChildMatch;
    }//_FlagInvisibleByStatusFilter

static void _FillListWithVisibleItems(List<treeNode>list,List<treeNode>collection){
    // Children are added right after their parent only when the parent is visible, which keeps the
    // tree order of the list.
    foreach(treeNode item in collection){if(item.IsVisible){list.Add(item);
        if(item.CellType!=eCellSearchType.unit){_FillListWithVisibleItems(list,((collapsableNode)item).Children);}
        }}}//_FillListWithVisibleItems

static void FillTreeDictrionary(){
    TreeDict=new Dictionary<string,treeNode>();
    _FillTreeDictrionary(TreeDict,_tree);
    }//FillTreeDictrionary

static void _FillTreeDictrionary(Dictionary<string,treeNode>dict,List<treeNode>collection){
    foreach(treeNode item in collection){
        // Duplicate IDs overwrite silently, so the last node seen in the depth-first walk wins.
        dict[item.GetID()]=item;
        if(item.CellType!=eCellSearchType.unit){_FillTreeDictrionary(dict,((collapsableNode)item).Children);}
        }//foreach
    }//_FillTreeDictrionary
#endregion
#region helper classes
/// <summary>Simple data container.</summary>
public class TreeCount{public int FleetCount{get;set;}public int GroupCount{get;set;}public int UnitCount{get;set;}
    public TreeCount(int fleetsCount,int groupsCount,int unitsCount){FleetCount=fleetsCount;GroupCount=groupsCount;UnitCount=unitsCount;}
    }//TreeCount
#endregion
}}//ns
