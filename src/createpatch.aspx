<%@ Page Language="C#" Inherits="CreatePatch" MasterPageFile="~/Site.master" %>
